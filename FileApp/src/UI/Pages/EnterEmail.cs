namespace UI.Pages;

partial class EnterEmail {}
