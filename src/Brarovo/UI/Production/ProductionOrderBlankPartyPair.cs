/*
 * Pairs a production order blank portion with its production order party so they can be displayed,
 * compared and sorted as one value. Equality and hashing combine both members, while ordering uses
 * only the party.
 */
using System;
using System.Collections.Generic;

using Brarovo.Data;
using Brarovo.Framework.Common;

namespace Brarovo.UI.Production
{
	/// <summary>
	/// Представляет пару "Порция бланка - принадлежность к партии заказа на производство".
	/// </summary>
	public class ProductionOrderBlankPartyPair : IEquatable<ProductionOrderBlankPartyPair>, IComparable<ProductionOrderBlankPartyPair>
	{
		/// <summary>
		/// Создает экземпляр.
		/// </summary>
		public ProductionOrderBlankPartyPair(ProductionOrderBlank blank, ProductionOrderParty productionOrderParty)
		{
			Blank = blank;
			ProductionOrderParty = productionOrderParty;
		}

		
		/// <summary>
		/// Принадлежность к партии заказа на производство.
		/// </summary>
		public ProductionOrderParty ProductionOrderParty { get; }

		/// <summary>
		/// Порция бланка.
		/// </summary>
		public ProductionOrderBlank Blank { get; }


		public override string ToString()
		{
			// With no blank, or a blank name that is empty or whitespace, only the party text is
			// shown; a name "A" with party "P" gives "A - P".
			if (Blank == null || Blank.BlankName.IsNullOrWhiteSpace())
				return ProductionOrderParty.ToString();
			return $"{Blank.BlankName} - {ProductionOrderParty}";
		}

		public bool Equals(ProductionOrderBlankPartyPair other)
		{
			if (other == null)
				return false;
			if (ReferenceEquals(this, other))
				return true;
			return Equals(ProductionOrderParty, other.ProductionOrderParty) && Equals(Blank, other.Blank);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
				return false;
			if (ReferenceEquals(this, obj))
				return true;
			// An exact type match is required, so a derived instance never equals a base one.
			if (obj.GetType() != GetType())
				return false;
			return Equals((ProductionOrderBlankPartyPair) obj);
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// A null member hashes as 0; unchecked lets the multiply by 397 wrap on overflow.
				return ((ProductionOrderParty != null ? ProductionOrderParty.GetHashCode() : 0) * 397) ^ (Blank != null ? Blank.GetHashCode() : 0);
			}
		}

		public int CompareTo(ProductionOrderBlankPartyPair other)
		{
			if (ReferenceEquals(this, other))
				return 0;
			if (other == null)
				return 1;
			// The blank is ignored, so two unequal pairs with the same party compare as 0.
			return Comparer<ProductionOrderParty>.Default.Compare(ProductionOrderParty, other.ProductionOrderParty);
		}
	}
}
