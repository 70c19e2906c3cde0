namespace HeuristicLab.PDPSimulation.DomainModel {
  /// <summary>
  /// The states an order passes through, in that order.
  /// </summary>
  public enum OrderState {
    Waiting,
    PickedUp,
    Delivered
  }
}
