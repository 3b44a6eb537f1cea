// ProductionOrderHelper imports this namespace and uses nothing from it; an empty declaration keeps the import valid.
namespace Brarovo.UI.Common.Controls.BrarovoUser
{
}
