using System;
using System.Linq.Expressions;

namespace Selnevel.Jalletor.Common.Utility
{
	public static partial class JALLETORExtension
	{
		/// <summary>
		/// 式で指したメンバーの名前を得る (x => x.Prop なら "Prop")。
		/// データバインディングや設定名を文字列でなく式で書くために使う。
		/// </summary>
		public static string GetMemberName<T, TResult>(this T source, Expression<Func<T, TResult>> selector)
		{
			Expression body = selector.Body;
			// 値型のメンバーは object などへの変換に包まれていることがある
			while (body is UnaryExpression unary && (unary.NodeType == ExpressionType.Convert || unary.NodeType == ExpressionType.ConvertChecked))
			{
				body = unary.Operand;
			}
			MemberExpression member = body as MemberExpression;
			if (member == null)
			{
				// Only a member access is accepted; method calls, constants and arithmetic end up
				// here.
				throw new ArgumentException("The expression does not select a member.", nameof(selector));
			}
			return member.Member.Name;
		}
	}
}
