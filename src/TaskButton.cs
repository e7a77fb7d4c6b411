/*
 * When tapped, opens the task panel for this button's task type.
 */
using UnityEngine;

public class TaskButton : AVButtonScript 
{
	public TaskHandler taskHandler;
	public int taskType;

	public override void MouseUp() 
	{
		taskHandler.OpenTaskPanel(taskType);
	}
}
