/*
 * Event arguments that carry one Behavior, fixed at construction and exposed read-only.
 */
using System;

namespace Com.Salesforce.Marketingcloud.Mellevex.Components.Behaviors {
  public class BehaviorEventArgs : System.EventArgs {
    Behavior behavior;

    public BehaviorEventArgs (Behavior behavior)
    {
      this.behavior = behavior;
    }

    public Behavior Behavior { get { return behavior; } }
  }
}
