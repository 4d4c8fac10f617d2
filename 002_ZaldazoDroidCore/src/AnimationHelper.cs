/*
 * Plays view animations on a FloatingActionButton: a resource-defined exit animation, or a 600 ms
 * alpha fade between 0.3 and 1 in either direction. Each can call back when the animation ends.
 */
using System;
using Android.Views;
using Android.Views.Animations;
using Google.Android.Material.FloatingActionButton;

namespace Zaldazo.Droid.Core
{

public static class AnimationHelper
{
public static void AnimateOut(FloatingActionButton button, Action animationEndAction = null)
{
// The button is made visible first so the exit animation has something to draw.
button.Visibility = ViewStates.Visible;
Animation animation = AnimationUtils.LoadAnimation(button.Context, Resource.Animation.fab_out);
// Without a callback no listener is attached, so nothing runs when the animation ends.
if (animationEndAction != null)
{
var listener = new FabAnimationListener();
listener.onAnimationEnd = animationEndAction;
animation.SetAnimationListener(listener);
}
button.StartAnimation(animation);
}

public static void AnimateDown(FloatingActionButton button, Action animationDownAction = null)
{
// Fades in from 30% to full opacity; AnimateUp is the reverse, going from full to 30%.
AlphaAnimation alphaAnimation = new AlphaAnimation(0.3f,1f);
alphaAnimation.Duration = 600;
if(animationDownAction != null)
{
var listener = new FabAnimationListener();
listener.onAnimationEnd = animationDownAction;
alphaAnimation.SetAnimationListener(listener);
}
button.Alpha = 1;
button.StartAnimation(alphaAnimation);
}

public static void AnimateUp(FloatingActionButton button, Action animationUpAction = null)
{
AlphaAnimation alphaAnimation = new AlphaAnimation(1, 0.3f);
alphaAnimation.Duration = 600;
if (animationUpAction != null)
{
var listener = new FabAnimationListener();
listener.onAnimationEnd = animationUpAction;
alphaAnimation.SetAnimationListener(listener);
}
button.Alpha = 1;
button.StartAnimation(alphaAnimation);
}
}
}
