/*
 * Exposes a native persistent repository through the parameter repository wrapper.
 */
namespace NCyUtilsLib
{
    public class NCyPersistentRepository : NCyParameterRepository
    {

unsafe protected NCyPersistentRepository(CyPersistentRepository* ptr)
            : base((CyParameterRepository*)ptr)
	{
    }

	}
}
