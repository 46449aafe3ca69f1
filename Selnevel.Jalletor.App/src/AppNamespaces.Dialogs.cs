// A namespace that a utility (DAPComboBoxUtility) imports but from which it uses no type
// that is missing: declared here so that the using directive resolves.
namespace Selnevel.Jalletor.Common.Storage
{
}
