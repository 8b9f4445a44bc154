/*
 * Names generic messages valued 0 to 3, so an unset field reads as Default.
 */
namespace HIFIS.ENUMS.CommonClasses
{
	public enum GenericMessage
	{
		Default = 0,
		AccountLockout = 1,
		ClientDeleted = 2,
		TimeOut = 3
	}
}
