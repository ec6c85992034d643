/*
 * Gives the generic PRINETORResponse an object payload as a non-generic type.
 */
using Customize.lanmefen;
namespace Customize.VeldaRia
{
	#region 通用响应对象
	class PRINETORResponse : PRINETORResponse<object>
	{
	}
	#endregion
}
