/*
 * An empty subclass of StatsAndAchievements that adds no members or overrides of its own.
 */
using UnityEngine;

public class PS4StatsAndAchievements : StatsAndAchievements
{

}
