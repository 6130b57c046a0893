namespace RangeFinder.Models
{
    /// <summary>
    /// A weapon in the Weapons list.
    /// </summary>
    public class Category
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool HasSubCategories { get; set; }
    }
}
