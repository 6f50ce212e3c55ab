/*
 * Derives from GameTypeFFA and adds no members, so all its behaviour comes from there.
 */
using UnityEngine;

public class GameTypeSurvival : GameTypeFFA
{
}
