/*
 * Contract for a parameterless command that hands nothing back to its caller.
 */
namespace Selnevel.Jalletor.App.Controller {
    interface IDAPRequest {
        void Request();
    }
}
