using System.Collections.Generic;
using System.Linq;
using Xunit;

public class CareerTests : GameTest
{
    [Fact]
    public void GeneratorDrawsOnlyRegisteredDataAndGivesEachSlotItsOwnStage()
    {
        List<Stage> registered = AreaManager.AreaDictionary[AreaManager.Areas.FINLAND].stageList;
        GameModeManager.SetGameMode(GameModeManager.GAME_MODES.DAILY);
        for (int seed = 0; seed < 200; seed++)
        {
            UnityEngine.Random.InitState(seed);
            Season season = new Season(1967, Car.CarClass.GROUP_2, 3, 4, 3, "", false);
            Stage daily = StageGenerator.GenerateDailyEventStage(seed, "Daily");

            Assert.DoesNotContain(daily, registered);
            Assert.Contains(GameModeManager.GetSeasonDataCurrentGameMode().CarClass, new[] { Car.CarClass.GROUP_2, Car.CarClass.GROUP_B });
            foreach (List<Stage> stages in season.Rallies.Select(r => r.StageList))
            {
                Assert.Equal(4, stages.Distinct().Count());
                Assert.All(stages, s => Assert.DoesNotContain(s, registered));
                Assert.All(stages, s => Assert.Contains(s.Name, registered.Select(r => r.Name)));
                // After a morning stage the weather stays, turns to afternoon or turns for the worse.
                Assert.All(stages.Zip(stages.Skip(1)).Where(p => p.First.Weather == ConditionTypes.Weather.Morning),
                    p => Assert.Contains(p.Second.Weather, new[] { ConditionTypes.Weather.Morning, ConditionTypes.Weather.Afternoon, ConditionTypes.Weather.Fog, ConditionTypes.Weather.Rain, ConditionTypes.Weather.Night }));
            }
        }
    }
}
