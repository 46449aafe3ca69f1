/*
 * Event contracts like the Action-based notify interfaces, but with a Func delegate of two to five
 * arguments plus a result. When several handlers are attached, invoking a multicast Func returns
 * only the last handler's value.
 */
using System;

namespace Selnevel.Jalletor.App.Controller {
    interface IDAPNotifyWithResult<TArg1, TArg2, TResult> {
        event Func<TArg1, TArg2, TResult> Notify;
    }

    interface IDAPNotifyWithResult<TArg1, TArg2, TArg3, TResult> {
        event Func<TArg1, TArg2, TArg3, TResult> Notify;
    }

    interface IDAPNotifyWithResult<TArg1, TArg2, TArg3, TArg4, TResult> {
        event Func<TArg1, TArg2, TArg3, TArg4, TResult> Notify;
    }

    interface IDAPNotifyWithResult<TArg1, TArg2, TArg3, TArg4, TArg5, TResult> {
        event Func<TArg1, TArg2, TArg3, TArg4, TArg5, TResult> Notify;
    }
}
