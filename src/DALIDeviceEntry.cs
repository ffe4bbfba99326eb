/*
 * Declares an empty class that has only a parameterless constructor and no state.
 */
namespace GenericHid
{
    class DALIDeviceEntry
    {
        public DALIDeviceEntry()
        {
        }
    }
}
