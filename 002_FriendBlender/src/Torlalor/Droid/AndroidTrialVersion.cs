/*
 * Tracks a trial made of up to numberOfTrialPeriods periods of trialPeriodHours each, where a
 * restart begins a new period from the current time. The private JsonProperty fields hold the
 * state, and the derived properties are JsonIgnore. The state round-trips as base64-encoded UTF-8
 * JSON.
 */
using System;
using Newtonsoft.Json;
using System.Text;

namespace Torlalor.Droid
{
	public class AndroidTrialVersion
	{
		[JsonProperty]  private double trialPeriodHours;
		[JsonProperty]  private int numberOfTrialPeriods;
		[JsonProperty]  private DateTime trialStartedAt;
		[JsonProperty]  private int currentTrialPeriod;

		public AndroidTrialVersion(double duration, int numberTrials){
			this.trialPeriodHours = duration;
			this.numberOfTrialPeriods = numberTrials;
			this.trialStartedAt = DateTime.UtcNow;
			this.currentTrialPeriod = 1;
		}

		[JsonIgnore]
		public DateTime ValidUnitl{
			get{ 
				return trialStartedAt.AddHours (trialPeriodHours);
			}
		}
		[JsonIgnore]
		public TimeSpan TimeLeft{
			get{ 
				// Turns negative once the period has ended.
				return ValidUnitl - DateTime.UtcNow;
			}
		}
		[JsonIgnore]
		public bool	IsActive {
			get {
				// The exact end instant still counts as active.
				return trialStartedAt.AddHours(trialPeriodHours) >= DateTime.UtcNow;
			}
		}

		[JsonIgnore]
		public bool CanRestartTrial{
			get {
				return currentTrialPeriod < numberOfTrialPeriods;
			}
		}

		public bool TryRestartTrial(){
			// E.g. with 3 periods, calls succeed while currentTrialPeriod goes 1 to 2 to 3, then
			// return false.
			if (currentTrialPeriod < numberOfTrialPeriods) {
				currentTrialPeriod++;
				trialStartedAt = DateTime.UtcNow;
				return true;
			}
			return false;
		}

		public string ToBase64Json(){
			var json = JsonConvert.SerializeObject (this);
			var b64 = Convert.ToBase64String (Encoding.UTF8.GetBytes (json));
			return b64;
		}
		public static AndroidTrialVersion FromBase64Json(string base64Json){
			var json = Encoding.UTF8.GetString (Convert.FromBase64String (base64Json));
			return JsonConvert.DeserializeObject<AndroidTrialVersion> (json);
		}
	}
}
