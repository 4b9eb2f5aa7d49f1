/// <summary>
/// Shows one named deck as a fan of cards in a fixed 280 by 320 area, with a button that asks for
/// maximize or minimize. Start looks up the deck from the "id" config value, gives each card its
/// own container, and builds the fan with the first card selected. The button is added whether or
/// not a deck was found.
/// </summary>
public class DeckViewerPagelet : FContainerPagelet {
    protected EighthContinentDeck _deck;
    protected DeckSizedFContainer _deckContainer;

    public DeckViewerPagelet() : base(UIConstants.STYLE) {

    }

    public override float GetWidth() {
        return 280;
    }

    public override float GetHeight() {
        return 320;
    }

    public override void Start() {
        string name = null;
        // If there is no "id" entry, name stays null, no deck is looked up, and only the button is
        // added.
        _configParametersDictionary.TryGetValue("id", out name);
        if (name != null) {
            _deck = EighthContinentDeck.GetInstance(name);
        }

        if (_deck != null) {
            var cards = _deck.GetCardList();
            for (int i = 0; i < cards.Count; ++i) {
                EighthContinentCard card = (EighthContinentCard)cards[i];
                // The container is stored back on the card, so each card is linked to its
                // container before the deck container is built and the fan is arranged.
                EighthContinentCardSizedFContainer container = new EighthContinentCardSizedFContainer(card);
                card.container = container;
            }

            _deckContainer = new DeckSizedFContainer(_deck, null);
            _deckContainer.ArrangeCardFan();
            _deckContainer.SelectCard(0);
            AddChild(_deckContainer);
        }

        _minMaxButton = new ChangeColorButton("maximize", UIConstants.STYLE.color, UIConstants.STYLE.pressedColor);
        _minMaxButton.x = -110;
        _minMaxButton.y = 130;
        _minMaxButton.scale = 0.6f;
        _minMaxButton.SignalRelease += HandleMinMaxButtonRelease;
        AddChild(_minMaxButton);
    }

    public override void Stop() {

    }

    protected void HandleMinMaxButtonRelease(Button button) {
        // The button is disabled before the request is made, and this method never re-enables it.
        _minMaxButton.isEnabled = false;
        // _maximized picks the direction: a minimized view asks to maximize, a maximized one asks
        // to minimize.
        if (!_maximized) {
            RequestMaximize();
        }
        else {
            RequestMinimize();
        }
    }
}
