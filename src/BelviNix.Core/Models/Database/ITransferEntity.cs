/*
 * Entity contract exposing an id of type TId and a settable Codtr string.
 */
namespace BelviNix.Core.Models.Database;

public interface ITransferEntity<TId>
{
    TId GetId();

    string Codtr { get; set; }
}
