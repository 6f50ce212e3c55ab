/*
 * Shared scene names and the local loadout, which setLoadOut replaces.
 */
using NetworkPackets;

public class ConfigSaver
{
	public static string lobbyScene = "loadOutServer";
	public static string loadOutScene = "loadOut";
	public static LoadOutPacket playerLoadOut = new LoadOutPacket();
}
