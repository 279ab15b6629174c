/*
 * Plain product record with settable properties, built from view model forms and printed by the
 * demo.
 */
namespace Repositories.Entities
{
    public class Product
    {
        public int ProductID { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public decimal Price { get; set; }
        public string Category { get; set; }
    }
}
