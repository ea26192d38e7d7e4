/*
 * Keeps the view it is attached to and subscribes to its Loaded and Unloaded events; on Unloaded
 * it removes both subscriptions.
 */
namespace BelviNix.Behaviors;

public class SoftKbResizeBehavior : Behavior<View>
{
    View View { get; set; }
    protected override void OnAttachedTo(View bindable)
    {
        base.OnAttachedTo(bindable);
        View = bindable;

        View.Loaded += View_Loaded;
        View.Unloaded += View_Unloaded;
    }

    void View_Loaded(object sender, EventArgs e)
    {
    }

    void View_Unloaded(object sender, EventArgs e)
    {
        View.Loaded -= View_Loaded;
        View.Unloaded -= View_Unloaded;
    }
}
