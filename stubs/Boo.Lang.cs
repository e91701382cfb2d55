// Stand-in for the Boo.Lang library, which no registry serves: a bare namespace. src/GameGUI.cs
// imports it and uses nothing from it.
namespace Boo.Lang {
}
