/*
 * Checks every level from 1 to 10 against the kinds its mission panel shows. For each shown kind,
 * it restarts the level, kills every animal except the last one of that kind, and expects the
 * level to keep running. It then kills that last animal and expects GameOver with "levelcomplete"
 * saved.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Every kind on a level's mission panel must be met before the level completes.
public class MissionTests : PlayTest
{
    [Fact]
    public void EachLevelCompletesOnlyWithTheLastAnimalOfEachKindItShows()
    {
        for (int level = 1; level <= 10; level++)
        {
            StartLevel(level);
            var shown = Game.Kinds.Where(k => Game.MissionImage(Gamepaly.instance, k).activeSelf).ToList();
            Assert.NotEmpty(shown);
            foreach (string kind in shown)
            {
                // Destroys the level left over from the previous kind, so each kind is tested on
                // an untouched copy of the level.
                NewRun();
                StartLevel(level);
                var animals = Engine.objects.Where(o => Game.Kinds.Contains(o.name) && o.activeInHierarchy).Select(o => o.name).ToList();
                // If no living animal of that kind exists, LastIndexOf gives -1, RemoveAt throws
                // and the test fails.
                animals.RemoveAt(animals.LastIndexOf(kind));
                animals.ForEach(animal => Play("kill " + animal));
                // The 2 s pause gives the level the same time to finish that the final kill gets.
                Play("wait 2");
                Assert.True(Engine.scene == "GamePlay", $"level {level} completed with its last {kind} alive");
                Play("kill " + kind, "wait 2");
                Assert.Equal(("GameOver", "levelcomplete"), (Engine.scene, PlayerPrefs.GetString("GameOver")));
            }
        }
    }
}
