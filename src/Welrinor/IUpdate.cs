/*
 * The callback that WelrinorUpdateManager calls on a registered target when its time comes.
 */
namespace Welrinor {
	public interface IUpdate {
		void WelrinorUpdate();
	}
}
