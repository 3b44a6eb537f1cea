// ProductionOrderHelper imports this namespace and uses nothing from it (StoreHelper lives in Brarovo.UI.Common.Helpers,
// which both of its callers import); an empty declaration keeps the import valid.
namespace Brarovo.UI.Common.Controls.BrarovoUser
{
}
