/*
 * Overloads of the Request command taking one to six typed arguments and returning nothing. The
 * number of type parameters selects the overload, so IDAPRequest<A> and IDAPRequest<A, B> are
 * distinct interfaces that one class may implement side by side.
 */
namespace Selnevel.Jalletor.App.Controller {
    /// <summary>
    /// One-argument command; pairs with the parameterless IDAPRequest in the same namespace.
    /// </summary>
    interface IDAPRequest<TArg1> {
        void Request(TArg1 arg);
    }

    interface IDAPRequest<TArg1, TArg2> {
        void Request(TArg1 arg1, TArg2 arg2);
    }

    interface IDAPRequest<TArg1, TArg2, TArg3> {
        void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3);
    }

    interface IDAPRequest<TArg1, TArg2, TArg3, TArg4> {
        void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4);
    }

    interface IDAPRequest<TArg1, TArg2, TArg3, TArg4, TArg5> {
        void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5);
    }

    interface IDAPRequest<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6> {
        void Request(TArg1 arg1, TArg2 arg2, TArg3 arg3, TArg4 arg4, TArg5 arg5, TArg6 arg6);
    }
}
