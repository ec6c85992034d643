/*
 * Carries a decimal Price together with a separate IsPrice boolean flag.
 */
using System;

namespace SydaDor.Entity
{
	public class PriceModel
	{
		public Decimal Price { get; set; }
		public Boolean IsPrice { get; set; }
	}
}
