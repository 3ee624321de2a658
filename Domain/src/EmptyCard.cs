/*
 * A card made with no learning, so its Nature is its own type name.
 */
namespace Domain;
public class EmptyCard() : Card(learning: null) { }
