/*
 * Wraps repository Product entities in view models that carry validation rules for display and
 * editing. The list model copies each entity into a ProductViewModel and pages the copies with
 * PagedList. ProductManageViewModel maps edited values back onto a Product. Values are copied, so
 * edits reach an entity only through ToDalEntity.
 */
#region

using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using PagedList;
using Repositories.Entities;

#endregion

namespace DemoApplication.Models
{
    /// <summary>
    /// Keeps every converted product in Products and the slice a view shows in ProductPage.
    /// </summary>
    public class ProductListViewModel
    {
        private List<ProductViewModel>    _products;
        private IPagedList<ProductViewModel> _productPage;
        private string                    _currentCategory;

        public ProductListViewModel()
        {
            Products = new List<ProductViewModel>();
            CurrentCategory = string.Empty;
        }

        /// <summary>
        /// All products are converted before paging, so with 10 products, page 2 and the default
        /// pageSize of 4, ProductPage holds products 5 to 8; products must not be null, because
        /// foreach enumerates it.
        /// </summary>
        public ProductListViewModel(IEnumerable<Product> products, string category, int page = 1, int pageSize = 4)
        {
            Products = new List<ProductViewModel>();
            CurrentCategory = category;

            foreach (var product in products)
            {
                Products.Add(new ProductViewModel(product));
            }

            ProductPage = Products.ToPagedList(page, pageSize);
        }

        /// <summary>
        /// Pages the same way but never assigns CurrentCategory, so it stays null, whereas the
        /// parameterless constructor sets it to empty.
        /// </summary>
        public ProductListViewModel(IEnumerable<Product> products, int page = 1, int pageSize = 4)
        {
            Products = new List<ProductViewModel>();

            foreach (var product in products)
            {
                Products.Add(new ProductViewModel(product));
            }

            ProductPage = Products.ToPagedList(page, pageSize);
        }

        public List<ProductViewModel> Products
        {
            get { return _products; }
            set { _products = value; }
        }

        public IPagedList<ProductViewModel> ProductPage
        {
            get { return _productPage; }
            set { _productPage = value; }
        }

        public string CurrentCategory
        {
            get { return _currentCategory; }
            set { _currentCategory = value;}
        }
    }

    public class ProductViewModel
    {
        private int    _productID;
        private string _name;
        private string _description;
        private decimal _price;
        private string _category;

        public ProductViewModel()
        {
        }

        /// <summary>
        /// Copies the five fields once and keeps no reference to product, which must be non-null.
        /// </summary>
        public ProductViewModel(Product product)
        {
            ProductID = product.ProductID;
            Name = product.Name;
            Description = product.Description;
            Price = product.Price;
            Category = product.Category;
        }

        public int ProductID
        {
            get { return _productID; }
            set { _productID = value; }
        }

        [Required(ErrorMessage = "Please enter a product name")]
        [Display(Name = "نام")]
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        [Required(ErrorMessage = "Please enter a description")]
        [DataType(DataType.MultilineText)]
        [Display(Name = "توضیحات")]
        public string Description
        {
            get { return _description; }
            set { _description = value; }
        }

        /// <summary>
        /// The range starts at 0.01, so zero or a negative price fails validation.
        /// </summary>
        [Required]
        [Range(0.01, double.MaxValue, ErrorMessage = "Please enter a positive price")]
        [Display(Name = "قیمت")]
        public decimal Price
        {
            get { return _price; }
            set { _price = value; }
        }

        [Display(Name = "")]
        [Required(ErrorMessage = "Please specify a category")]
        public string Category
        {
            get { return _category; }
            set { _category = value; }
        }
    }

    public class ProductManageViewModel : ProductViewModel
    {
        public ProductManageViewModel()
        {
        }

        public ProductManageViewModel(Product product)
            :base(product)
        {
        }

        /// <summary>
        /// Maps onto a new entity; ProductID is whatever value was posted.
        /// </summary>
        public Product ToDalEntity()
        {
            return ToDalEntity(new Product());
        }

        /// <summary>
        /// Overwrites these five fields, including ProductID, and returns the same instance, so an
        /// existing entity can be updated in place.
        /// </summary>
        public Product ToDalEntity(Product product)
        {
            product.ProductID = ProductID;
            product.Name = Name;
            product.Description = Description;
            product.Price = Price;
            product.Category = Category;

            return product;
        }
    }
}
