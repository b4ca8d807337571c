// Replacement for NGUI's EventDelegate: a callback, or a method found by name on a MonoBehaviour target.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

public class EventDelegate {
	public delegate void Callback();

	MonoBehaviour mTarget;
	string mMethodName;
	Callback mCachedCallback;

	public EventDelegate() { }

	public EventDelegate(Callback call) {
		mCachedCallback = call;
	}

	public EventDelegate(MonoBehaviour target, string methodName) {
		mTarget = target;
		mMethodName = methodName;
	}

	// Calls the callback, or the target's parameterless method (any access level, most derived type first).
	// A destroyed target is skipped. Returns whether something was called.
	public bool Execute() {
		if (mTarget == null && (object)mTarget != null) return false;
		if (mCachedCallback == null && (object)mTarget != null) {
			for (Type t = mTarget.GetType(); t != null && mCachedCallback == null; t = t.BaseType) {
				MethodInfo mi = t.GetMethod(mMethodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				if (mi != null && mi.ReturnType == typeof(void)) mCachedCallback = (Callback)Delegate.CreateDelegate(typeof(Callback), mTarget, mi);
			}
			if (mCachedCallback == null) {
				Debug.LogWarning("EventDelegate: " + mTarget.GetType() + " has no method " + mMethodName + "()");
				return false;
			}
		}
		if (mCachedCallback == null) return false;
		mCachedCallback();
		return true;
	}

	public static void Execute(List<EventDelegate> list) {
		if (list == null) return;
		for (int i = 0; i < list.Count; ++i) {
			EventDelegate del = list[i];
			if (del != null) del.Execute();
		}
	}
}
