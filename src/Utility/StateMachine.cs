/*
 * Runs a component through the values of an enum by calling its parameterless <State>_Enter and
 * <State>_Exit methods, bound once by reflection when Initialize builds the machine. ChangeState
 * runs the old state's exit, swaps the current mapping, then runs the new state's enter, with
 * IsInTransition true in between. Until the first ChangeState, State reports default(T).
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

namespace Utility {

    // One state with the component's "<State>_Enter" and "<State>_Exit" methods (null when absent).
    public class StateMapping {
        public object state;
        public Action Enter;
        public Action Exit;

        public StateMapping(object state) {
            this.state = state;
        }
    }

    // State machine over the enum T: ChangeState calls "<Old>_Exit" then "<New>_Enter" on the component,
    // found by name on its class and base classes. Changing to the current state does nothing.
    public class StateMachine<T> : IStateMachine where T : struct {
        Dictionary<T, StateMapping> stateLookup;
        StateMapping currentState;

        public MonoBehaviour Component { get; private set; }

        public StateMapping CurrentStateMap {
            get { return currentState; }
        }

        public bool IsInTransition { get; private set; }

        public T State {
            get { return currentState == null ? default(T) : (T)currentState.state; }
        }

        StateMachine(MonoBehaviour component) {
            Component = component;
            stateLookup = new Dictionary<T, StateMapping>();
            foreach (T value in Enum.GetValues(typeof(T))) {
                var mapping = new StateMapping(value);
                // Names come from the enum value's text: a value Idle binds Idle_Enter and
                // Idle_Exit.
                mapping.Enter = GetMethod(value + "_Enter");
                mapping.Exit = GetMethod(value + "_Exit");
                stateLookup[value] = mapping;
            }
        }

        public static StateMachine<T> Initialize(MonoBehaviour component) {
            return new StateMachine<T>(component);
        }

        Action GetMethod(string name) {
            for (Type type = Component.GetType(); type != null; type = type.BaseType) {
                // DeclaredOnly with the BaseType walk also finds private methods of base classes,
                // and the most derived declaration wins; EmptyTypes limits the match to
                // parameterless overloads.
                MethodInfo method = type.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
                if (method != null) {
                    return (Action)Delegate.CreateDelegate(typeof(Action), Component, method);
                }
            }
            return null;
        }

        public void ChangeState(T newState) {
            // Every defined value has a mapping, so only a number cast to T outside its names
            // throws KeyNotFoundException.
            StateMapping nextState = stateLookup[newState];
            if (currentState == nextState) {
                return;
            }
            IsInTransition = true;
            if (currentState != null && currentState.Exit != null) {
                currentState.Exit();
            }
            // Set before Enter runs, so State already reports the new value inside the enter
            // callback; if either callback throws, IsInTransition stays true.
            currentState = nextState;
            if (nextState.Enter != null) {
                nextState.Enter();
            }
            IsInTransition = false;
        }
    }
}
