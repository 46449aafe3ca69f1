/*
 * Result-returning variants of the request/notify objects: Request calls the subscribed Notify
 * function and returns its value, or a fallback when there are no subscribers. Only the
 * parameterless variant can be told to build a non-null fallback; the others always fall back to
 * default(TResult). With several subscribers, a multicast Func returns the value of the last one
 * invoked.
 */
using System;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// 戻り値付きの処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TResult">戻り値の型</typeparam>
    public class DAPEventRequestNotifyWithResult<TResult> : DAPEventRequestNotifyBase, IDAPRequestWithResult<TResult>, IDAPNotifyWithResult<TResult>
    {
        /// <summary>
        /// When true, the fallback for array or class result types is a new instance instead of
        /// null.
        /// </summary>
        private bool createInstance;

        /// <summary>
        /// Pass true so callers get an empty array or new object, rather than null, when nothing is
        /// subscribed.
        /// </summary>
        public DAPEventRequestNotifyWithResult(bool createInstance)
        {
            this.createInstance = createInstance;
        }

        /// <summary>
        /// Leaves createInstance false, so the fallback is always default(TResult).
        /// </summary>
        public DAPEventRequestNotifyWithResult()
        {
        }

        /// <summary>
        /// 要求する
        /// </summary>
        /// <returns>依頼先からの戻り値</returns>
        public TResult Request()
        {
            // Handlers run synchronously on the caller's thread, and any exception a handler
            // throws reaches the caller.
            if (Notify != null)
            {
                return Notify();
            }

            // Only reached with no subscribers; the fallback depends on TResult and the
            // createInstance flag.
            return GetDefaultValue(typeof(TResult));
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Func<TResult> Notify;

        /// <summary>
        /// Returns an empty array for array types, a new object for other class types, and default
        /// otherwise, with the two instance branches used only when createInstance is set.
        /// </summary>
        private TResult GetDefaultValue(Type type)
        {
            // The array check must come first because arrays are also classes and have no
            // parameterless constructor; with TResult DSFImage[] this returns a zero-length
            // DSFImage array.
            if (type.IsArray && createInstance)
            {
                return (TResult)(object)Array.CreateInstance(type.GetElementType(), 0);
            }
            else if (type.IsClass && createInstance)
            {
                // Activator.CreateInstance needs a public parameterless constructor and throws
                // MissingMethodException for a class without one.
                return (TResult)Activator.CreateInstance(typeof(TResult));
            }
            else
            {
                // Gives null for reference types and zero-initialized values for value types such
                // as int or bool.
                return default(TResult);
            }
        }
    }

    /// <summary>
    /// 戻り値付きの処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TResult">戻り値の型</typeparam>
    public class DAPEventRequestNotifyWithResult<TArg1, TResult> : DAPEventRequestNotifyBase, IDAPRequestWithResult<TArg1, TResult>, IDAPNotifyWithResult<TArg1, TResult>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <returns>依頼先からの戻り値</returns>
        public TResult Request(TArg1 arg1)
        {
            if (Notify != null)
            {
                return Notify(arg1);
            }

            // With no subscribers this returns null or zero; this variant has no option to create
            // an instance.
            return default(TResult);
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Func<TArg1, TResult> Notify;
    }

    /// <summary>
    /// 戻り値付きの処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    /// <typeparam name="TResult">戻り値の型</typeparam>
    public class DAPEventRequestNotifyWithResult<TArg1, TArg2, TResult> : DAPEventRequestNotifyBase, IDAPRequestWithResult<TArg1, TArg2, TResult>, IDAPNotifyWithResult<TArg1, TArg2, TResult>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        /// <returns>依頼先からの戻り値</returns>
        public TResult Request(TArg1 arg1, TArg2 arg2)
        {
            if (Notify != null)
            {
                return Notify(arg1, arg2);
            }

            // Same fallback as the one-argument variant: null for reference types, zero for value
            // types.
            return default(TResult);
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Func<TArg1, TArg2, TResult> Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    /// <typeparam name="TArg3">3個目の引数の型</typeparam>
    /// <typeparam name="TResult">戻り値の型</typeparam>
    public class DAPEventRequestNotifyWithResult<TArg1, TArg2, TArg3, TResult> : DAPEventRequestNotifyBase, IDAPRequestWithResult<TArg1, TArg2, TArg3, TResult>, IDAPNotifyWithResult<TArg1, TArg2, TArg3, TResult>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        /// <param name="arg3">引数3</param>
        /// <returns>依頼先からの戻り値</returns>
        public TResult Request(TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (Notify != null)
            {
                return Notify(arg1, arg2, arg3);
            }

            // With no subscribers, default(TResult) is returned and the arguments are ignored.
            return default(TResult);
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Func<TArg1, TArg2, TArg3, TResult> Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    /// <typeparam name="TArg3">3個目の引数の型</typeparam>
    /// <typeparam name="TArg4">4個目の引数の型</typeparam>
    /// <typeparam name="TResult">戻り値の型</typeparam>
    public class DAPEventRequestNotifyWithResult<TArg1, TArg2, TArg3, TArg4, TResult> : DAPEventRequestNotifyBase, IDAPRequestWithResult<TArg1, TArg2, TArg3, TArg4, TResult>, IDAPNotifyWithResult<TArg1, TArg2, TArg3, TArg4, TResult>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        /// <param name="arg3">引数3</param>
        /// <param name="arg4">引数4</param>
        /// <returns>依頼先からの戻り値</returns>
        public TResult Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (Notify != null)
            {
                return Notify(arg1, arg2, arg3, arg4);
            }

            // Same default fallback as the other argument-taking variants.
            return default(TResult);
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Func<TArg1, TArg2, TArg3, TArg4, TResult> Notify;
    }
}
