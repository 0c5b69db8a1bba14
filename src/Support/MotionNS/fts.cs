using UnityEngine;
using System;
namespace Support.MotionNS
{
    public class fts
    {
		#region Mathf.Approximately is too inaccurate.

		/// <summary>
		/// Tolerance of 1e-9 is for double-precision roots.
		/// </summary>
		public static bool IsZero(double d)
		{
			return d > -1e-9 && d < 1e-9;
		}

		#endregion

		#region Solve quadric equation: c0*x^2 + c1*x + c2 == 0
		
		// Returns the number of real roots (0, 1 or 2).
		// With one root it is in s0; with two, s0 is the larger and s1 the smaller.
		// Unset roots are NaN.
		public static int SolveQuadric(double c0, double c1, double c2, out double s0, out double s1)
		{
			// c0 must be nonzero: p and q divide by it.
			double p, q, D;
			
			s0 = double.NaN;
			s1 = double.NaN;
			
			p = c1 / (2 * c0);
			q = c2 / c0;
			// D is the discriminant divided by 4·c0². Example: x² - 3x + 2 gives p = -1.5, q = 2,
			// D = 0.25, roots 2 and 1.
			D = p * p - q;
			
			if (IsZero(D)) 
			{
				/* one real root */
				s0 = -p;
				return 1;
			}
			else if (D < 0)
			{
				/* no real root */
				return 0;
			}
			else
			{
				/* two real roots */
				double sqrt_D = Math.Sqrt(D);
				// sqrt_D is positive here, so s0 is always the larger root.
				s0 = sqrt_D - p;
				s1 = -sqrt_D - p;
				return 2;
			}
		}
		
		#endregion
	
		#region whatever

		/**
 * 弹道解算公式，返回是否能击中目标，以及求得的参数（初速度和下落加速度）
 */
		
//return [ 是否有解, 击中目标的水平速度和纵向加速度 ]
		public static bool solve_ballistic_arc_lateral(
			Vector3 proj_pos, float lateral_speed, // fire position and lateral fire speed
			Vector3 target, Vector3 target_velocity, // target position and velocity
			float max_height_offset, // highest position offset in y
			out Vector3 fire_velocity, // resulting fire velocity
			out float gravity, // resulting gravity
			out Vector3 impact_point)
		{
			fire_velocity = Vector3.zero;
			gravity = 0f;
			impact_point = Vector3.zero;
			// quadratic equation coefficients c*T^2 + b*T + a = 0
			Vector3 vel = new Vector3(target_velocity.x, 0, target_velocity.z);
			Vector3 diff = target - proj_pos;
			// Flight time is solved in the horizontal plane only.
			diff.y = 0; // ignore y
			
			// Coefficients come from |diff + vel·T| = lateral_speed·T.
			float c = Vector3.Dot(vel, vel) - lateral_speed * lateral_speed;
			float b = 2 * Vector3.Dot(diff, vel);
			float a = Vector3.Dot(diff, diff);

			double T0, T1;
			int roots = SolveQuadric(c, b, a, out T0, out T1);
			
			bool valid0 = roots > 0 && T0 > 0;
			bool valid1 = roots > 1 && T1 > 0;
			
			if (!valid0 && !valid1)
			{
				return false;
			}
			
			float T;
			
			if (valid0 && valid1)
			{
				// Takes the earliest positive hit time.
				T = Mathf.Min((float)T0, (float)T1);
			}
			else
			{
				T = valid0 ? (float)T0 : (float)T1;
			}
			
			// The impact point uses the full target velocity, including y.
			impact_point = target + target_velocity * T;
			Vector3 displacement = impact_point - proj_pos;
			fire_velocity = new Vector3(displacement.x, 0, displacement.z).normalized*lateral_speed;

			//y0 - y = v_y * T + 1/2 * g * T^2
			float y0 = proj_pos.y;

			// The apex is the higher of start and impact heights plus the offset.
			float y = Mathf.Max(proj_pos.y, impact_point.y) + max_height_offset;

			// Placing the apex at T/2 gives gravity = -4(y0 - 2y + y1)/T² and vy = -(3y0 - 4y +
			// y1)/T. Example: y0 = 0, y = 2, y1 = 0, T = 1 gives gravity 16 and vy 8, so height is
			// 8t - 8t², reaching 2 at t = 0.5.
			float y1 = impact_point.y;
			
			//compute gravity for y: y = y0 + v * t + 1/2 * g0 * t^2
			gravity = -4 * (y0 - 2 * y + y1) / (T * T);
			//compute fire_velocity at y-axis: v = (y0 - y) / t - 1/2 * g * t
			fire_velocity.y = -(3 * y0 - 4 * y + y1) / T;

			return true;
		}
		#endregion
    }
}
