/*
 * Wraps a single child behavior and reshapes its result: inverting it, failing it after too many
 * Running ticks, gating it by a random roll, turning successes into Running while counting them,
 * or running it only after a delay has passed. Timed decorators read their limit in milliseconds
 * from param[0]. Each Behave catches exceptions, logs them and returns a fixed code: Success for
 * Inverter, Failure for the rest.
 */
using UnityEngine;
using System;

namespace BehaviorLibrary
{
	// Inverts the success of a child.  If the child succeeds it
	// returns failure and vice versa.  Running == Running.
	public class Inverter : Decorator
	{	
		public Inverter (BehaviorComponent behavior)
		{
			_Behavior = behavior;	
		}
		
		// The behavior method
		public override BehaviorReturnCode Behave (){
			try
			{
				switch (_Behavior.Behave()){
				// Any other return code from the child is reported as Success.
				case BehaviorReturnCode.Failure: ReturnCode = BehaviorReturnCode.Success; break;
				case BehaviorReturnCode.Success: ReturnCode = BehaviorReturnCode.Failure; break;
				case BehaviorReturnCode.Running: ReturnCode = BehaviorReturnCode.Running; break;
				default: ReturnCode = BehaviorReturnCode.Success; break;
				}
			}
			catch (Exception e)
			{
				Util.Log(e.ToString());
				ReturnCode = BehaviorReturnCode.Success; 		
			}			
			return ReturnCode;
		}				

	}
	
	public class OutTimer : Decorator
	{
		private ulong _TimeElapsed;
		public OutTimer()
		{
			_TimeElapsed = 0;
		}
		// The behavior method
		public override BehaviorReturnCode Behave (){
			try
			{
				// Converts the limit in param[0] from milliseconds to a frame count. If it comes
				// to 3, the fourth consecutive Running tick returns Failure.
				ulong frame = (ulong)Mathf.RoundToInt(Const.secondToFrame(param[0] / 1000f));
				switch(_Behavior.Behave())
				{
					case BehaviorReturnCode.Failure:
						_TimeElapsed = 0;
						ReturnCode = BehaviorReturnCode.Failure;
						break;
					case BehaviorReturnCode.Success:
						_TimeElapsed = 0;
						ReturnCode = BehaviorReturnCode.Success;
						break;
					case BehaviorReturnCode.Running:
						// Counts consecutive Running ticks; a Success or Failure resets the count.
						_TimeElapsed+=1;
						if (_TimeElapsed > frame)
						{
							_TimeElapsed = 0;
							ReturnCode = BehaviorReturnCode.Failure;
						}
						else
							ReturnCode = BehaviorReturnCode.Running;
						break;
					default:
						if (_TimeElapsed >= frame)
						{
							_TimeElapsed = 0;
							ReturnCode = _Behavior.Behave();
						}
						else
							ReturnCode = BehaviorReturnCode.Failure;
						break;
				}
			}
			catch (Exception e)
			{
				Util.Log(e.ToString());
				ReturnCode = BehaviorReturnCode.Failure;
				return BehaviorReturnCode.Failure;
			}		
			return ReturnCode;
		}
	
				

	}
	
	public class RandomDecorator : Decorator
	{
		private float _Probability;
		private Func <float> _RandomFunction;	
		public RandomDecorator(float probability, Func<float> randomFunction, BehaviorComponent behavior)
		{
			_Probability = probability;
			_RandomFunction = randomFunction;
			_Behavior = behavior;
		}
		
		// The behavior method
		public override BehaviorReturnCode Behave (){
			try
			{
				// When the roll is above the probability the child is not called at all, and the
				// node reports Running.
				if (_RandomFunction() <= _Probability)
				  ReturnCode = _Behavior.Behave();
				else
				{
					ReturnCode = BehaviorReturnCode.Running;
				  return BehaviorReturnCode.Running;
				}
			}
			catch (Exception e)
			{
				Util.Log(e.ToString());
				ReturnCode = BehaviorReturnCode.Failure;
				return BehaviorReturnCode.Failure;
			}		
			return ReturnCode;
		}
	}
	
	public class RunCounter : Decorator
	{
		private int _Counter = 0;
		// The behavior method
		public override BehaviorReturnCode Behave (){
			try
			{
				ReturnCode = _Behavior.Behave();
				// Every Success is counted and turned into Running, so this node never reports
				// Success.
				if (ReturnCode == BehaviorReturnCode.Success)
				{
				   _Counter++;
				   ReturnCode = BehaviorReturnCode.Running;
				}
			}
			catch (Exception e)
			{
				Util.Log(e.ToString());
				ReturnCode = BehaviorReturnCode.Failure;
				return BehaviorReturnCode.Failure;
			}		
			return ReturnCode;
		}	
	}
	
	public class Timer : Decorator
	{
		private int _TimeElapsed;
		public Timer()
		{
			_TimeElapsed = 0;
		}
		// The behavior method
		public override BehaviorReturnCode Behave (){
			try
			{
				// Adds elapsed milliseconds each tick, truncated per frame. At 16 ms per frame
				// with param[0] = 1000, the child first runs on the 63rd tick (1008 ms). The reset
				// to 0 then discards the 8 ms overshoot.
				_TimeElapsed+= (int)(Time.deltaTime*1000);
				if (_TimeElapsed >= param[0])
				{
					ReturnCode = _Behavior.Behave();
					_TimeElapsed = 0;
				}
				else
					ReturnCode = BehaviorReturnCode.Running;	
			}
			catch (Exception e)
			{
				Util.Log(e.ToString());
				ReturnCode = BehaviorReturnCode.Failure;
				return BehaviorReturnCode.Failure;
			}		
			return ReturnCode;
		}
		
			
	}

}
