namespace RobotBehaviourEditor.Library {
	/// <summary>
	/// Action of a library node, run on double-click
	/// </summary>
	public interface IAction {
		void DoAction();
	}
}
