using System;

namespace EltaLin.BusinessLayer.DomainEntities
{
	/// <summary>
	/// This is base class for result which can be derived by other classes having a Nullable type result.
	/// </summary>
	public class BaseResult
	{
		/// <summary>
		/// IsSuccessful defaults to false, so a result reports failure until set.
		/// </summary>
		public bool IsSuccessful { get; set; }
		public int ResponseCode { get; set; }
		public string Message { get; set; }
	}
}
