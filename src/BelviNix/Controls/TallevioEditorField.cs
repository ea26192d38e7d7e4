/*
 * Adds nothing to the Uranium material editor field, because its constructor is empty.
 */
using UraniumUI.Material.Controls;

namespace BelviNix.Controls;

public class TallevioEditorField : EditorField
{
    public TallevioEditorField()
    {
    }
}
