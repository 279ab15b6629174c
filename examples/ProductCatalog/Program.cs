/*
 * Runs a console demo of the catalog view models on hard-coded data. Main reads an optional
 * category, page number and phone number from the arguments, filters a seven-product list by
 * category and prints the requested page with its totals. It then validates a product form, turns
 * it into a Product entity, checks a phone number and lists two-factor providers. Errors returns
 * every data annotation message for a model, and an empty list means it passed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Web.Mvc;
using DemoApplication.Models;
using Repositories.Entities;

namespace ProductCatalog
{
    public static class Program
    {
        // Usage: ProductCatalog [CATEGORY] [PAGE] [PHONE]
        public static void Main(string[] args)
        {
            // Missing arguments fall back to defaults. A page argument that is not an integer
            // makes int.Parse throw FormatException before anything is printed.
            var category = args.Length > 0 ? args[0] : "Watersports";
            var page = args.Length > 1 ? int.Parse(args[1]) : 1;
            var phone = args.Length > 2 ? args[2] : "+1 425 555 0100";

            var products = new List<Product>
            {
                new Product { ProductID = 1, Name = "Kayak", Description = "Boat", Price = 275m, Category = "Watersports" },
                new Product { ProductID = 2, Name = "Lifejacket", Description = "Vest", Price = 48.95m, Category = "Watersports" },
                new Product { ProductID = 3, Name = "Surfboard", Description = "Board", Price = 199m, Category = "Watersports" },
                new Product { ProductID = 4, Name = "Snorkel", Description = "Tube", Price = 19.5m, Category = "Watersports" },
                new Product { ProductID = 5, Name = "Paddle", Description = "Oar", Price = 89m, Category = "Watersports" },
                new Product { ProductID = 6, Name = "Soccer Ball", Description = "Ball", Price = 19.5m, Category = "Soccer" },
                new Product { ProductID = 7, Name = "Corner Flags", Description = "Flags", Price = 34.95m, Category = "Soccer" },
            };

            // The list is filtered before the view model sees it, so the totals count only the
            // chosen category: five for Watersports, two for Soccer and zero for any other name.
            var list = new ProductListViewModel(products.Where(p => p.Category == category), category, page);
            Console.WriteLine("Category {0}, page {1} of {2}, {3} products in all:",
                list.CurrentCategory, list.ProductPage.PageNumber, list.ProductPage.PageCount, list.ProductPage.TotalItemCount);
            // Enumerating ProductPage yields only the current page's items, not the whole
            // category.
            foreach (var product in list.ProductPage)
            {
                Console.WriteLine("  {0}: {1:0.00}", product.Name, product.Price);
            }

            // Name is left unset so the first printout shows what validation reports for that gap.
            // It is set before the form is converted.
            var form = new ProductManageViewModel { ProductID = 8, Description = "Keeps the score", Price = 9.99m, Category = "Soccer" };
            Console.WriteLine("Form without a name: {0}", string.Join("; ", Errors(form)));
            form.Name = "Scoreboard";
            // When called without an entity, ToDalEntity returns a new Product that carries the
            // form's fields.
            var entity = form.ToDalEntity();
            Console.WriteLine("Entity: #{0} {1}, {2}, {3:0.00}, {4}", entity.ProductID, entity.Name, entity.Description, entity.Price, entity.Category);

            // Code is filled in, so any error listed here comes from the phone number's checks.
            var errors = Errors(new VerifyPhoneNumberViewModel { Code = "123456", PhoneNumber = phone });
            Console.WriteLine("Phone {0}: {1}", phone, errors.Any() ? "invalid, " + string.Join("; ", errors) : "valid");

            var providers = new List<SelectListItem>
            {
                new SelectListItem { Text = "Phone Code", Value = "Phone Code" },
                new SelectListItem { Text = "Email Code", Value = "Email Code" },
            };
            var twoFactor = new ConfigureTwoFactorViewModel { Providers = providers, SelectedProvider = providers[0].Value };
            Console.WriteLine("Two-factor providers: {0} (selected: {1})",
                string.Join(", ", twoFactor.Providers.Select(p => p.Text)), twoFactor.SelectedProvider);
        }

        private static List<string> Errors(object model)
        {
            var results = new List<ValidationResult>();
            // With validateAllProperties set to true, every attribute is checked, not only
            // Required. The boolean result is ignored because the results list already holds each
            // failure.
            Validator.TryValidateObject(model, new ValidationContext(model), results, true);
            return results.Select(r => r.ErrorMessage).ToList();
        }
    }
}
