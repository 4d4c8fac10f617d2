/*
 * Two Android click listeners that forward each click to an optional C# Action, ignoring the
 * clicked view; unset Actions make clicks do nothing.
 */
using System;

using Android.Views;

namespace LorviRel
{
	public class LocalOnclickListener : Java.Lang.Object, View.IOnClickListener
	{
		public Action HandleOnClick
		{
			get;set;
		}

		public void OnClick(View v)
		{
			HandleOnClick?.Invoke();
		}
	}

	public class AudioPlayClickListener :Java.Lang.Object, View.IOnClickListener
	{
		public Action HandleAudioPlayClick
		{
			get; set;
		}

		public void OnClick(View v)
		{
			HandleAudioPlayClick?.Invoke();
		}
	}
}
