/*
 * Links the task panel, the task buttons and the brush: opening a task shows the panel and that
 * type's brush, closing hides both, and ResetTasks closes the panel and enables the buttons again.
 */
using UnityEngine;

public class TaskHandler : MonoBehaviour 
{
	public GameObject TaskPanel;
	public GameObject TaskButtons;
	public BrushHandler brushHandler;

	public void OpenTaskPanel(int type) 
	{
		TaskPanel.SetActive(true);
		brushHandler.ShowBrushForType(type);
	}

	public bool GetTaskPanelShowing() 
	{
		return TaskPanel.activeSelf;
	}

	public void CloseTaskPanel() 
	{
		TaskPanel.SetActive(false);
		brushHandler.HideBrush();
	}

	public void SetPanelEnabled(bool panelEnabled) 
	{
		TaskButtons.SetActive(panelEnabled);
	}

	public void ResetTasks() 
	{
		CloseTaskPanel();
		SetPanelEnabled(true);
	}
}
