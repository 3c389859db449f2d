using System;
using System.Collections.Generic;
using Assets.Jalvevan.Util;
using UnityEngine;

namespace Assets.Jalvevan.UI.Animation
{
	/// <summary>
	/// Pages are GameObjects registered by name. Only the page on top of the history is active; the
	/// first page registered is the bottom of the history, so Back never leaves it.
	/// </summary>
	public static class NavigationManager
	{
		private static Dictionary<string, GameObject> pages = new Dictionary<string, GameObject>();
		private static Stack<string> history = new Stack<string>();
		private static List<Action<string, string, object>> callbacks = new List<Action<string, string, object>>();

		/// <summary>
		/// Every page but the first is hidden as it registers.
		/// </summary>
		public static void AddPage(string name, GameObject page)
		{
			pages[name] = page;
			if (history.Count == 0)
			{
				history.Push(name);
			}
			else if (history.Peek() != name)
			{
				page.SetActive(false);
			}
		}

		public static void TransitionTo(string name)
		{
			TransitionTo(name, null);
		}

		/// <summary>
		/// The next page is active before the callbacks run, so they can fill it from the context;
		/// the previous page is hidden after them, so they can still reset it.
		/// </summary>
		public static void TransitionTo(string name, object context)
		{
			if (!pages.ContainsKey(name))
			{
				Debug.LogError("No page registered as " + name);
				return;
			}
			string previous = history.Count > 0 ? history.Peek() : null;
			if (previous != name)
			{
				history.Push(name);
				pages[name].SetActive(true);
			}
			notify(previous, name, context);
			if (previous != null && previous != name)
			{
				pages[previous].SetActive(false);
			}
		}

		public static void Back()
		{
			if (history.Count < 2)
			{
				return;
			}
			string previous = history.Pop();
			pages[previous].SetActive(false);
			pages[history.Peek()].SetActive(true);
			notify(previous, history.Peek(), null);
		}

		public static GameObject GetCurrentPage()
		{
			return history.Count > 0 ? pages[history.Peek()] : null;
		}

		public static void AddTransitionCallback(Action<string, string, object> callback)
		{
			if (!callbacks.Contains(callback))
			{
				callbacks.Add(callback);
			}
		}

		public static void RemoveTransitionCallback(Action<string, string, object> callback)
		{
			callbacks.Remove(callback);
		}

		/// <summary>
		/// Shown over the current page after a test error; OK closes it.
		/// </summary>
		public static void ShowErrorDialog()
		{
			GameObject dlg = GameObject.Instantiate(Resources.Load<GameObject>("Prefabs/Dialog"));
			dlg.transform.position = new Vector3(0, 10, -10);
			Dialog layout = dlg.GetComponentInChildren<Dialog>();
			layout.SetTitle("Error");
			layout.SetBody("The test could not be completed. Please try again.");
			TranslationUtil.updateLocalization(dlg);
			layout.SetOnDismiss(() => {
				UnityEngine.Object.Destroy(dlg);
			});
		}

		/// <summary>
		/// Runs over a copy, so a callback may add or remove callbacks.
		/// </summary>
		private static void notify(string previous, string next, object context)
		{
			foreach (Action<string, string, object> callback in callbacks.ToArray())
			{
				callback(previous, next, context);
			}
		}
	}
}
