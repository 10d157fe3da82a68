/*
 * Pairs a Type string with a TypeDesc string, with no behavior.
 */
using System;
namespace EltaLin.BusinessLayer.DomainEntities
{
	public class UnsecuredLoanTypes
	{
		public string Type { get; set; }
		public string TypeDesc { get; set; }
	}
}
