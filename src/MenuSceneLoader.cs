/*
 * On Awake, instantiates the menuUI prefab and keeps the copy in m_Go.
 */
using UnityEngine;
public class MenuSceneLoader : MonoBehaviour
{
	public GameObject menuUI;
	GameObject m_Go;
	void Awake()
	{
		if (m_Go == null)
			m_Go = (GameObject)Instantiate(menuUI);
	}
}
