/*
 * Checks three game rules directly, without starting the game: BinaryConverter turning an enemy
 * code into a model, StateMachine driving a Referee's states, and GameObjectUtil pooling copies
 * that carry IRecycle components. Each test builds what it needs in place, and Dispose calls
 * EngineLoop.Reset after every test. The state-machine test hooks a static event and unhooks it in
 * finally, because the handler would otherwise outlive the test.
 */
using System;
using System.Collections.Generic;
using Character.EnemyNS.Enum;
using General.Pool;
using InPlay.Manager;
using UnityEngine;
using Utility;
using Xunit;

namespace Game.Tests
{
    public class RuleTests : IDisposable
    {
        public void Dispose() { EngineLoop.Reset(); }

        [Fact]
        public void EnemyCodeGivesPrefabFlagsProbabilityAndSpawnedEnemies()
        {
            // The expected values fix how each underscore-separated field of the code lands in the
            // model, including a comma list that yields two spawned enemies with prefabs 4 and 7.
            var model = BinaryConverter.Instance.GetEnemyModel("5_011_3,4,7_1");
            Assert.Equal(5, model.PrefabId);
            Assert.Equal(ExtendType.Full, model.Extend);
            Assert.True(model.Shield);
            Assert.Equal(3, model.Probabilty);
            Assert.Equal(new[] { 4, 7 }, Array.ConvertAll(model.Spawned, m => m.PrefabId));
            Assert.Equal(ExtendType.Half, model.Spawned[1].Extend);

            // A bare prefab id falls back to no extend, probability 1 and an empty, non-null
            // spawned array.
            var plain = BinaryConverter.Instance.GetEnemyModel("12");
            Assert.Equal(ExtendType.None, plain.Extend);
            Assert.Equal(1, plain.Probabilty);
            Assert.Empty(plain.Spawned);

            Assert.Throws<FormatException>(() => BinaryConverter.Instance.GetEnemyModel("zombie_1"));
        }

        [Fact]
        public void StateMachineCallsExitThenEnterOnTheReferee()
        {
            var referee = new GameObject("Referee").AddComponent<Referee>();
            var fsm = StateMachine<StateGame>.Initialize(referee);
            int wins = 0;
            Referee.GameReportDelegate win = () => wins++;
            Referee.GameWinReport += win;
            try
            {
                // Pause stops game time; End must then put the time scale back to 1 and report one
                // win.
                fsm.ChangeState(StateGame.Pause);
                Assert.Equal(0f, Time.timeScale);
                fsm.ChangeState(StateGame.End);
                Assert.Equal(1f, Time.timeScale);
                Assert.Equal(1, wins);
                // A second change to End must not report another win.
                fsm.ChangeState(StateGame.End);
                Assert.Equal(1, wins);
            }
            finally
            {
                Referee.GameWinReport -= win;
            }
        }

        class Recycled : MonoBehaviour, IRecycle
        {
            public List<string> calls = new List<string>();
            public void Restart() { calls.Add("Restart"); }
            public void Shutdown() { calls.Add("Shutdown"); }
        }

        [Fact]
        public void PoolReusesAReleasedCopyAndCallsIRecycle()
        {
            var prefab = new GameObject("Coin");
            prefab.AddComponent<RecycleGameObject>();
            prefab.AddComponent<Recycled>();
            prefab.SetActive(false);

            var first = GameObjectUtil.Instance.Instantiate(prefab, Vector3.zero);
            first.SetActive(true);
            // Releasing deactivates the copy and calls only Shutdown.
            GameObjectUtil.Instance.Destroy(first);
            Assert.False(first.activeSelf);
            Assert.Equal(new[] { "Shutdown" }, first.GetComponent<Recycled>().calls);

            // The next request for the same prefab hands back that copy, reactivated at the new
            // position, after Restart.
            var second = GameObjectUtil.Instance.Instantiate(prefab, new Vector3(2, 1, 0));
            Assert.Same(first, second);
            Assert.True(second.activeSelf);
            Assert.Equal(new Vector3(2, 1, 0), second.transform.position);
            Assert.Equal(new[] { "Shutdown", "Restart" }, second.GetComponent<Recycled>().calls);

            // With the pooled copy in use, a further request makes a new one.
            Assert.NotSame(first, GameObjectUtil.Instance.Instantiate(prefab, Vector3.zero));
        }
    }
}
