/*
 * A serializable record of lobby and loadout scene names and two names.
 */
using System;

[Serializable]
public class Config
{
	public string lobbyScene;
	public string loadOutScene;
	public string name;
	public string charName;
}
