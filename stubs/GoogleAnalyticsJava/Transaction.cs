// Stand-in for com.google.analytics.tracking.android.Transaction and its Builder (Java side): an e-commerce
// transaction's id and total, as the fields of its hit.
using System.Collections.Generic;
using System.Globalization;

namespace com.google.analytics.tracking.android
{
	public sealed class Transaction
	{
		readonly string transactionId;
		readonly long totalCostInMicros;

		Transaction (string transactionId, long totalCostInMicros)
		{
			this.transactionId = transactionId;
			this.totalCostInMicros = totalCostInMicros;
		}

		internal IDictionary<string, string> fields () => new Dictionary<string, string> {
			["transactionId"] = transactionId,
			["transactionTotal"] = (totalCostInMicros / 1e6).ToString ("0.######", CultureInfo.InvariantCulture),
		};

		/// <summary>
		/// Takes only the id and total; the SDK's Builder also sets affiliation, tax, shipping and
		/// currency, and its Transaction holds items.
		/// </summary>
		public sealed class Builder
		{
			readonly string transactionId;
			readonly long totalCostInMicros;

			public Builder (string transactionId, long totalCostInMicros)
			{
				if (string.IsNullOrEmpty (transactionId))
					throw new System.ArgumentException ("transactionId must not be empty");
				this.transactionId = transactionId;
				this.totalCostInMicros = totalCostInMicros;
			}

			public Transaction build () => new Transaction (transactionId, totalCostInMicros);
		}
	}
}
