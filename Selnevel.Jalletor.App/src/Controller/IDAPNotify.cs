/*
 * Declares six overloads of one event contract, told apart by how many type parameters they take.
 * Each exposes a single Notify event whose Action delegate carries one to six typed arguments.
 * Handlers return nothing, and a class may implement several arities at once.
 */
using System;

namespace Selnevel.Jalletor.App.Controller {
    interface IDAPNotify<TArg> {
        event Action<TArg> Notify;
    }

    interface IDAPNotify<TArg1, TArg2> {
        event Action<TArg1, TArg2> Notify;
    }

    interface IDAPNotify<TArg1, TArg2, TArg3> {
        event Action<TArg1, TArg2, TArg3> Notify;
    }

    interface IDAPNotify<TArg1, TArg2, TArg3, TArg4> {
        event Action<TArg1, TArg2, TArg3, TArg4> Notify;
    }

    interface IDAPNotify<TArg1, TArg2, TArg3, TArg4, TArg5> {
        event Action<TArg1, TArg2, TArg3, TArg4, TArg5> Notify;
    }

    interface IDAPNotify<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6> {
        event Action<TArg1, TArg2, TArg3, TArg4, TArg5, TArg6> Notify;
    }
}
