/*
 * Two static int counters, kills and deaths, shared program-wide with no instance state.
 */
using System.Xml.Serialization;

public class PlayerStats {

    public static int kills;
    public static int deaths;

}
