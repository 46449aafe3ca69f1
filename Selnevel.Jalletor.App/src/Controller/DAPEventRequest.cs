using System;
using System.Linq;
using System.Reflection;
using Selnevel.Jalletor.Common.Utility;

namespace Selnevel.Jalletor.App.Controller
{
    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    public class DAPEventRequestNotifyBase
    {
        /// <summary>
        /// This name must match the event field named Notify in each derived class. The field
        /// lookup below finds the delegate by this name.
        /// </summary>
        private const string EventName = "Notify";

        /// <summary>
        /// 購読しているイベントの数
        /// </summary>
        public int EventCount { get { return GetDelegateList().Count(); } }

        public override string ToString()
        {
            // Debug console outputs
            return EventCount.ToString();
        }

        /// <summary>
        /// 購読しているデリゲートの配列を取得する
        /// </summary>
        /// <returns>デリゲートの配列</returns>
        private Delegate[] GetDelegateList()
        {
            Delegate[] delegates = new Delegate[] { };

            // A field-like event is stored in a private instance field with the same name, which
            // is why NonPublic and Instance are needed here.
            BindingFlags fi = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.GetField;

            // GetType() returns the derived type, where the Notify field is declared. The base
            // class has no such field.
            FieldInfo fieldInfo = GetType().GetField(EventName, fi);
            if (fieldInfo != null)
            {
                // デリゲートを取得
                var value = (Delegate)fieldInfo.GetValue(this);
                if (value != null)
                {
                    var list = value.GetInvocationList();
                    if (list != null)
                    {
                        delegates = list.ToArray<Delegate>();
                    }
                }
            }

            return delegates;
        }
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    public class DAPEventRequestNotify : DAPEventRequestNotifyBase, IDAPRequest, IDAPNotify
    {
        /// <summary>
        /// 要求する
        /// </summary>
        public void Request()
        {
            // With no subscriber the request is a no-op, so callers cannot tell whether anyone
            // handled it.
            if (Notify != null)
            {
                Notify();
            }
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Action Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    public class DAPEventRequestNotify<TArg1> : DAPEventRequestNotifyBase, IDAPRequest<TArg1>, IDAPNotify<TArg1>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg">引数1</param>
        public void Request(TArg1 arg)
        {
            if (Notify != null)
            {
                Notify(arg);
            }
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Action<TArg1> Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    public class DAPEventRequestNotify<TArg1, TArg2> : DAPEventRequestNotifyBase, IDAPRequest<TArg1, TArg2>, IDAPNotify<TArg1, TArg2>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        public void Request(TArg1 arg1, TArg2 arg2)
        {
            if (Notify != null)
            {
                Notify(arg1, arg2);
            }
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Action<TArg1, TArg2> Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    /// <typeparam name="TArg3">3個目の引数の型</typeparam>
    public class DAPEventRequestNotify<TArg1, TArg2, TArg3> : DAPEventRequestNotifyBase, IDAPRequest<TArg1, TArg2, TArg3>, IDAPNotify<TArg1, TArg2, TArg3>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        /// <param name="arg3">引数3</param>
        public void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3)
        {
            if (Notify != null)
            {
                Notify(arg1, arg2, arg3);
            }
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Action<TArg1, TArg2, TArg3> Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    /// <typeparam name="TArg3">3個目の引数の型</typeparam>
    /// <typeparam name="TArg4">4個目の引数の型</typeparam>
    public class DAPEventRequestNotify<TArg1, TArg2, TArg3, TArg4> : DAPEventRequestNotifyBase, IDAPRequest<TArg1, TArg2, TArg3, TArg4>, IDAPNotify<TArg1, TArg2, TArg3, TArg4>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        /// <param name="arg3">引数3</param>
        /// <param name="arg4">引数4</param>
        public void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4)
        {
            if (Notify != null)
            {
                Notify(arg1, arg2, arg3, arg4);
            }
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Action<TArg1, TArg2, TArg3, TArg4> Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    /// <typeparam name="TArg3">3個目の引数の型</typeparam>
    /// <typeparam name="TArg4">4個目の引数の型</typeparam>
    /// <typeparam name="TArg5">5個目の引数の型</typeparam>
    public class DAPEventRequestNotify<TArg1, TArg2, TArg3, TArg4, TArg5> : DAPEventRequestNotifyBase, IDAPRequest<TArg1, TArg2, TArg3, TArg4, TArg5>, IDAPNotify<TArg1, TArg2, TArg3, TArg4, TArg5>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        /// <param name="arg3">引数3</param>
        /// <param name="arg4">引数4</param>
        /// <param name="arg5">引数5</param>
        public void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5)
        {
            if (Notify != null)
            {
                Notify(arg1, arg2, arg3, arg4, arg5);
            }
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Action<TArg1, TArg2, TArg3, TArg4, TArg5> Notify;
    }

    /// <summary>
    /// 処理の依頼をコントロールに送り、処理の依頼をコントロールに送ることが出来るオブジェクトのベースクラス。
    /// 大元はDAPContollerとIDAPRequest|IDAPNotifyから扱う。
    /// </summary>
    /// <typeparam name="TArg1">1個目の引数の型</typeparam>
    /// <typeparam name="TArg2">2個目の引数の型</typeparam>
    /// <typeparam name="TArg3">3個目の引数の型</typeparam>
    /// <typeparam name="TArg4">4個目の引数の型</typeparam>
    /// <typeparam name="TArg5">5個目の引数の型</typeparam>
    /// <typeparam name="TArg6">6個目の引数の型</typeparam>
    public class DAPEventRequestNotify<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6> : DAPEventRequestNotifyBase, IDAPRequest<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>, IDAPNotify<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6>
    {
        /// <summary>
        /// 要求する
        /// </summary>
        /// <param name="arg1">引数1</param>
        /// <param name="arg2">引数2</param>
        /// <param name="arg3">引数3</param>
        /// <param name="arg4">引数4</param>
        /// <param name="arg5">引数5</param>
        /// <param name="arg6">引数6</param>
        public void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6)
        {
            if (Notify != null)
            {
                Notify(arg1, arg2, arg3, arg4, arg5, arg6);
            }
        }

        /// <summary>
        /// 通知を受けたときに発生するハンドラ
        /// </summary>
        public event Action<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6> Notify;
    }
}
