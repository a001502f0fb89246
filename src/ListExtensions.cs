using System;
using System.Collections.Generic;

namespace EpisodeRenamer6
{
	public static class ListExtensions
	{
		/// <summary>
		/// Runs the action on each item with its index, in list order.
		/// </summary>
		public static void ForEach<T>(this List<T> list, Action<int, T> action)
		{
			for (int index = 0; index < list.Count; index++)
				action(index, list[index]);
		}
	}
}
