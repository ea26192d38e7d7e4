/*
 * Picks a preparer of type TPreparer for a given parameter.
 */
namespace BelviNix.Core.Preparer;

public interface IPreparerFactory<in FIN, TPreparer>
{
    TPreparer Get(FIN parameter);
}
