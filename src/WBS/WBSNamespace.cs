// The main window imports this namespace; it uses nothing from it.
namespace WBS { }
