/*
 * Request contracts that return a value, with zero to five typed arguments. The last type
 * parameter is always the result, so IDAPRequestWithResult<int, string> takes an int and returns a
 * string.
 */
namespace Selnevel.Jalletor.App.Controller {
    interface IDAPRequestWithResult<TResult> {
        TResult Request();
    }

    interface IDAPRequestWithResult<TArg1, TResult> {
        TResult Request(TArg1 arg1);
    }

    interface IDAPRequestWithResult<TArg1, TArg2, TResult> {
        TResult Request(TArg1 arg1, TArg2 arg2);
    }

    interface IDAPRequestWithResult<TArg1, TArg2, TArg3, TResult> {
        TResult Request(TArg1 arg1, TArg2 arg2, TArg3 arg3);
    }

    interface IDAPRequestWithResult<TArg1, TArg2, TArg3, TArg4, TResult> {
        TResult Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);
    }

    interface IDAPRequestWithResult<TArg1, TArg2, TArg3, TArg4, TArg5, TResult> {
        TResult Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5);
    }
}
