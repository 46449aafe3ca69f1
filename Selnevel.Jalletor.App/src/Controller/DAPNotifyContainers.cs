namespace Selnevel.Jalletor.App.Controller
{
    using System;

    /// <summary>
    /// Hold no-argument notification method and parameter.
    /// </summary>
    internal interface IDAPNotify
    {
        /// <summary>
        /// Notification method.
        /// </summary>
        event Action Notify;
    }

    /// <summary>
    /// Hold no-argument notification method and no-reference return value and parameters.
    /// </summary>
    /// <typeparam name="TResult">Type of return value.</typeparam>
    internal interface IDAPNotifyWithResult<TResult>
    {
        /// <summary>
        /// Notification method.
        /// </summary>
        event Func<TResult> Notify;
    }

    /// <summary>
    /// Hold notification method with no reference return value and argument and parameter.
    /// </summary>
    /// <typeparam name="TArg">Argument type.</typeparam>
    /// <typeparam name="TResult">Type of return value.</typeparam>
    internal interface IDAPNotifyWithResult<TArg, TResult>
    {
        /// <summary>
        /// Notification method.
        /// </summary>
        event Func<TArg, TResult> Notify;
    }
}
