namespace RangeFinder.Models
{
    /// <summary>
    /// A scope of one weapon, with its description and reticle image names.
    /// </summary>
    public class Range
    {
        public string Id { get; set; }
        public string CategoryId { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string ImageUrl1 { get; set; }
        public string ImageUrl2 { get; set; }
        public string ImageUrl3 { get; set; }
        public string ImageUrl4 { get; set; }
    }
}
