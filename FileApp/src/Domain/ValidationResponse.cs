/*
 * Holds the outcome of a purchase check: product, token, validity, error message, and optional
 * purchase and expiry dates.
 */
using System;

namespace Domain
{
    public class ValidationResponse
    {
        public string ProductId { get; set; }

        public bool IsValid { get; set; }

        public string Token { get; set; }

        public string ErrorMessage { get; set; }

        public DateTime? ExpirationDate { get; set; }

        public DateTime? PurchaseDate { get; set; }
    }
}
