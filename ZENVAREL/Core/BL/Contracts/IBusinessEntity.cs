/*
 * Contract for entities with an integer ID, marked to survive linker stripping.
 */
using Android.Runtime;

namespace ZENVAREL.Core.BL.Contracts
{
    [Preserve]
    public interface IBusinessEntity
    {
        [Preserve]
        int ID { get; set; }
    }
}
