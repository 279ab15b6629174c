/*
 * xUnit tests for the view models. They check list paging, the validation messages of the product
 * and phone forms, and how a form's fields are copied into Product entities. Errors collects all
 * data annotation messages the same way the console demo does.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using DemoApplication.Models;
using Repositories.Entities;
using Xunit;

namespace DemoApplication.Tests
{
    public class ViewModelTests
    {
        private static List<Product> TenProducts()
        {
            // IDs and prices run from 1 to 10, so every price is positive and the IDs show which
            // page was taken.
            return Enumerable.Range(1, 10).Select(i => new Product { ProductID = i, Name = "P" + i, Price = i }).ToList();
        }

        private static List<string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            return results.Select(r => r.ErrorMessage).ToList();
        }

        [Fact]
        public void ProductListShowsTheRequestedPage()
        {
            var withCategory = new ProductListViewModel(TenProducts(), "Tools", 2);
            // This overload takes no category, and the test expects CurrentCategory to stay null.
            var withoutCategory = new ProductListViewModel(TenProducts(), 2);

            foreach (var model in new[] { withCategory, withoutCategory })
            {
                // The expected IDs fit four items a page. Page 2 skips (2-1)*4 = 4 items and takes
                // 5 to 8. PageCount is (10+4-1)/4 = 3.
                Assert.Equal(new[] { 5, 6, 7, 8 }, model.ProductPage.Select(p => p.ProductID));
                Assert.Equal(10, model.ProductPage.TotalItemCount);
                Assert.Equal(3, model.ProductPage.PageCount);
                // Products still holds all ten items, while ProductPage holds only one page.
                Assert.Equal(10, model.Products.Count);
            }
            Assert.Equal("Tools", withCategory.CurrentCategory);
            Assert.Null(withoutCategory.CurrentCategory);
        }

        [Fact]
        public void PagePastTheLastIsEmptyButKeepsTheTotal()
        {
            // Page 4 would skip (4-1)*4 = 12 of the 10 items, so the page is empty, but
            // TotalItemCount still reports 10.
            var model = new ProductListViewModel(TenProducts(), "Tools", 4);

            Assert.Empty(model.ProductPage);
            Assert.Equal(10, model.ProductPage.TotalItemCount);
        }

        [Fact]
        public void ProductFormNeedsEveryFieldAndAPositivePrice()
        {
            // Both sides are sorted, so the check does not depend on the order in which validation
            // reports its messages.
            Assert.Equal(
                new[] { "Please enter a product name", "Please enter a description", "Please enter a positive price", "Please specify a category" }.OrderBy(m => m),
                Errors(new ProductViewModel()).OrderBy(m => m));

            var form = new ProductViewModel { Name = "Kayak", Description = "Boat", Category = "Watersports" };
            // Zero and negative prices give the same single message. The next step shows that 0.01
            // passes.
            foreach (var refused in new[] { 0m, -1m })
            {
                form.Price = refused;
                Assert.Equal(new[] { "Please enter a positive price" }, Errors(form));
            }
            form.Price = 0.01m;
            Assert.Empty(Errors(form));
        }

        [Fact]
        public void ToDalEntityCopiesAllFieldsIntoANewOrLoadedEntity()
        {
            var form = new ProductManageViewModel { ProductID = 7, Name = "Kayak", Description = "Boat", Price = 275m, Category = "Watersports" };

            var created = form.ToDalEntity();
            Assert.Equal(new object[] { 7, "Kayak", "Boat", 275m, "Watersports" },
                new object[] { created.ProductID, created.Name, created.Description, created.Price, created.Category });

            var loaded = new Product { ProductID = 7, Name = "Old", Description = "Old", Price = 1m, Category = "Old" };
            // Given a loaded entity, ToDalEntity overwrites that same instance and returns it
            // instead of creating a new one.
            Assert.Same(loaded, form.ToDalEntity(loaded));
            Assert.Equal("Kayak", loaded.Name);
            Assert.Equal(275m, loaded.Price);
        }

        [Fact]
        public void PhoneVerificationNeedsCodeAndWellFormedNumber()
        {
            // Each of the first three cases leaves out one thing: the code, the number, or a
            // well-formed number.
            Assert.NotEmpty(Errors(new VerifyPhoneNumberViewModel { PhoneNumber = "+1 425 555 0100" }));
            Assert.NotEmpty(Errors(new VerifyPhoneNumberViewModel { Code = "123456" }));
            Assert.NotEmpty(Errors(new VerifyPhoneNumberViewModel { Code = "123456", PhoneNumber = "call me" }));
            Assert.Empty(Errors(new VerifyPhoneNumberViewModel { Code = "123456", PhoneNumber = "+1 425 555 0100" }));
        }
    }
}
