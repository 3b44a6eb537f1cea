/*
 * Carries the ready-made data for the menu-layout report. The data is a date and a head count, a
 * top grid nested as sessions, then dishes, then ingredients, and a bottom grid of products with
 * amount, unit cost and cost sum. It also holds the overall totals. Properties are get-only, but
 * the lists are kept as passed in, so whoever holds them can still change their contents. No class
 * here computes or checks anything. Totals, the per-person price and the per-row sums are taken
 * exactly as the caller supplies them.
 */
using Brarovo.Data;
using System;
using System.Collections.Generic;
namespace Brarovo.UI.MenuLayoutReport
{
    public class MenuLayoutDataModel
    {
        /// <summary>
        /// No argument is checked, so null lists or strings are stored as given.
        /// </summary>
        public MenuLayoutDataModel(DateTime date, int totalPeopleCount, List<MenuLayoutTopGridSessionRecord> topGridRecords, List<MenuLayoutBottomGridRecord> bottomGridRecords, decimal bottomGridTotalSum, string currencyForTotals, string currencyForHeader, decimal calculatedPricePerPerson)
        {
            Date = date;
            TotalPeopleCount = totalPeopleCount;
            TopGridRecords = topGridRecords;
            BottomGridRecords = bottomGridRecords;
            BottomGridTotalSum = bottomGridTotalSum;
            CurrencyForTotals = currencyForTotals;
            CurrencyForHeader = currencyForHeader;
            CalculatedPricePerPerson = calculatedPricePerPerson;
        }

        public DateTime Date { get; }
        public int TotalPeopleCount { get; }
        public List<MenuLayoutTopGridSessionRecord> TopGridRecords { get; }
        public List<MenuLayoutBottomGridRecord> BottomGridRecords { get; }
        /// <summary>
        /// Not derived from BottomGridRecords; a total that does not match their CostSum values is
        /// kept as it is.
        /// </summary>
        public decimal BottomGridTotalSum { get; }
        /// <summary>
        /// Two separate currency strings are held, one for the total rows and one for the column
        /// header, and they may differ.
        /// </summary>
        public string CurrencyForTotals { get; }
        public string CurrencyForHeader { get; }
        public decimal CalculatedPricePerPerson { get; }
    }

    public class MenuLayoutTopGridSessionRecord
    {
        public MenuLayoutTopGridSessionRecord(string sessionName, List<MenuLayoutTopGridDishRecord> dishes)
        {
            SessionName = sessionName;
            Dishes = dishes;
        }

        public string SessionName { get; }
        public List<MenuLayoutTopGridDishRecord> Dishes { get; }
    }

    public class MenuLayoutTopGridDishRecord
    {
        /// <summary>
        /// Unit belongs to the dish amount, and each ingredient carries its own unit.
        /// </summary>
        public MenuLayoutTopGridDishRecord(Product dish, decimal amount, MeasureUnit unit, List<MenuLayoutTopGridIngredientRecord> ingredients)
        {
            Dish = dish;
            Amount = amount;
            Unit = unit;
            Ingredients = ingredients;
        }

        public Product Dish { get; }
        public decimal Amount { get; }
        public List<MenuLayoutTopGridIngredientRecord> Ingredients { get; }
        public MeasureUnit Unit { get;  }
    }

    public class MenuLayoutTopGridIngredientRecord
    {
        /// <summary>
        /// AmountPerAllPeople is taken as given and not computed from AmountPerDish and the head
        /// count. For example, 0.2 per dish with 50 people is only stored as 10 if the caller
        /// passes 10.
        /// </summary>
        public MenuLayoutTopGridIngredientRecord(Product product, decimal amountPerDish, decimal amountPerAllPeople, MeasureUnit unit)
        {
            Product = product;
            AmountPerDish = amountPerDish;
            AmountPerAllPeople = amountPerAllPeople;
            Unit = unit;
        }

        public Product Product { get; }
        public decimal AmountPerDish { get; }
        public decimal AmountPerAllPeople { get; }
        public MeasureUnit Unit { get; }
    }

    public class MenuLayoutBottomGridRecord
    {
        /// <summary>
        /// CostSum is stored as passed; it is not checked against Amount times Cost.
        /// </summary>
        public MenuLayoutBottomGridRecord(Product product, decimal amount, decimal cost, decimal costSum)
        {
            Product = product;
            Amount = amount;
            Cost = cost;
            CostSum = costSum;
        }

        public Product Product { get; }
        public decimal Amount { get; }
        public decimal Cost { get; }
        public decimal CostSum { get; }
    }
}
