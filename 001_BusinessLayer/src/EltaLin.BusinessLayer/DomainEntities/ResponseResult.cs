namespace EltaLin.BusinessLayer.DomainEntities
{
	/// <summary>
	/// This is a common response class which can be used for sending the response in a structured way.
	/// </summary>
	public class ResponseResult<T>: BaseResult
	{
		/// <summary>
		/// Defaults to T's default when unset: null for reference types, zero for value types.
		/// </summary>
		public T Data { get; set; }
	}
}
