namespace UI.Pages;

partial class CharityApplication {}
