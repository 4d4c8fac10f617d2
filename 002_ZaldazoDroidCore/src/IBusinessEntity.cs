/*
 * Gives entities a settable integer Id that shared code can read without knowing the concrete
 * type.
 */
namespace Zaldazo.Droid.Core
{
	public interface IBusinessEntity
	{
        public int Id { get; set; }
	}
}
