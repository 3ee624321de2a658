/*
 * Themed icon images and a few ready-made icons. Setting an icon name or placeholder stores it and
 * calls Refresh, which builds a path under a black or white theme folder. The icon subscribes to
 * the session's light/dark change so the path is rebuilt when the theme flips. Dispose removes
 * that subscription. Https addresses and paths beginning "images/" bypass theming.
 */
using System;
using System.Threading.Tasks;
using Olive;
using Zebble;
using Zebble.Mvvm;

public class Icon : SolveRioImage
{
	protected string of;
	private string placeholder;
	private bool forceDark, forceLight, invert;

	public override bool Enabled
	{
		get => base.Enabled;
		set
		{
			base.Enabled = value;
			this.OpacityIf(value);
		}
	}

	public string Of
	{
		get => of;
		set
		{
			// Full addresses and local image paths become the path directly and are not stored in
			// `of`. A later Refresh builds its path from the previous stored name.
			if (value != null && value.StartsWith("https", false))
			{
				this.Path(value);
				return;
			}

			if (value?.StartsWith("images/") == true)
			{
				this.Path(value);
				return;
			}

			of = value;
			Refresh();
		}
	}

	public string Placeholder
	{
		get => placeholder;
		set
		{
			if (value != null && value.StartsWith("https", false))
			{
				this.FailedPlaceholderImagePath(value);
				return;
			}

			placeholder = value;
			Refresh();
		}
	}

	private string ThemeFolder
	{
		get
		{
			// Priority is ForceDark, then ForceLight, then Invert, then the theme default.
			if (forceDark) return "black";
			if (forceLight) return "white";
			if (invert) return !Domain.Session.IsLight ? "black" : "white";
			return DefaultThemeFolder;
		}
	}

	private static string DefaultThemeFolder
	{
		get
		{
			// Light theme uses black icons and dark theme uses white ones. Invert reverses this
			// choice.
			return !Domain.Session.IsLight ? "white" : "black";
		}
	}

	public bool ForceDark { set { forceDark = value; Refresh(); } }
	public bool ForceLight { set { forceLight = value; Refresh(); } }
	public bool Invert { set { invert = value; Refresh(); } }

	public Icon() : base()
	{
		this.Size(36);
		// Rebuilds the path whenever the light/dark setting changes. The subscription is removed
		// in Dispose.
		Domain.Session.IsLight.Changed += Refresh;
	}

	public Icon(string of) : this()
	{
		this.Of(of);
	}

	public virtual void Refresh()
	{
		this.Path(DoUrl(ThemeFolder, of));
		this.FailedPlaceholderImagePath(DoUrl(ThemeFolder, placeholder));
	}

	public override void Dispose()
	{
		Domain.Session.IsLight.Changed -= Refresh;
		base.Dispose();
	}

	/// <summary>
	/// The path of the named icon in the current theme.
	/// </summary>
	public static string Url(string iconName) => DoUrl(DefaultThemeFolder, iconName);

	/// <summary>
	/// An empty name gives null. A name ending in png or gif is kept as given, otherwise ".png" is
	/// appended, so "menu" in "white" becomes "Images/Icons/white/menu.png".
	/// </summary>
	static string DoUrl(string themeFolder, string iconName)
	{
		if (iconName.IsEmpty()) return null;
		var ext = iconName.EndsWithAny("png", "gif") ? "" : ".png";
		return $"Images/Icons/{themeFolder}/{iconName}{ext}";
	}
}

static class IconExtensions
{
	public static T Of<T>(this T @this, string name) where T : Icon => @this.Set(x => @this.Of = name);
	public static T Placeholder<T>(this T @this, string name) where T : Icon => @this.Set(x => @this.Placeholder = name);
	public static T ForceDark<T>(this T @this, bool value = true) where T : Icon => @this.Set(x => @this.ForceDark = value);
	public static T ForceLight<T>(this T @this, bool value = true) where T : Icon => @this.Set(x => @this.ForceLight = value);
	public static T Invert<T>(this T @this, bool value = true) where T : Icon => @this.Set(x => @this.Invert = value);
}

class BackIcon : Icon
{
	public BackIcon() => this.Of("chevron-left");
}

class MenuIcon : Stack
{
	public Icon Icon = new Icon();
	readonly Floating Floating = new Floating();
	readonly SmBadge Badge = new SmBadge();

	public MenuIcon() : base()
	{
		// Tapping anywhere on the stack opens the main drawer.
		this.Size(36).On(x => x.Tapped, () => ViewModel.The<VM.Components.MainDrawer>().ShowDrawer());
		Icon.Of("menu");
		Floating.TopRight();
		// The badge is hidden while the drawer's SyncBadge is false.
		Badge.Margin(top: 5).Bind("Ignored", () => ViewModel.The<VM.Components.MainDrawer>().SyncBadge, x => !x);
	}

	public override async Task OnInitializing()
	{
		await base.OnInitializing();
		// The badge goes into the top-right floating layer before that layer is stacked with the
		// icon.
		await Floating.Add(Badge, false);
		await AddRange(new View[] { Icon, Floating });
	}
}

class ShareIcon : Icon
{
	public ShareIcon() => this.Of("Share");
}

class XIcon : Icon
{
	public XIcon() => this.Of("x").Set(x => x.Sm = true);
}

class VolumeIcon : Icon
{
	public VolumeIcon() => this.Of("volume-1").Set(x => x.Sm = true);
}

class SpeakerIcon : Icon
{
	/// <summary>
	/// The assignment inside OnlyWhen stores the new state first, so true gives "speaker-silent"
	/// and false gives "speaker".
	/// </summary>
	public bool IsMuted { get => isMuted; set => this.Of("speaker" + "-silent".OnlyWhen(isMuted = value)); }
	bool isMuted;
	public SpeakerIcon() => this.Of("speaker");

	/// <summary>The image shown while not muted, where a style replaces the default one.</summary>
	public string OffImage { get => offImage; set { offImage = value; if (!isMuted) Path = value; } }
	string offImage;

	/// <summary>
	/// The word of the card or slide now shown, which the speaker says.
	/// </summary>
	public static Domain.Word Word { get; set; }

	public static void Set(Domain.Word word) => Word = word;

	/// <summary>
	/// Starts playback without awaiting it.
	/// </summary>
	public static void Speak(Domain.Word word) => Domain.AudioContext.Play(word).RunInParallel();
}

class CaretIcon : Icon
{
	public CaretIcon()
	{
		this.Of("chevron-right").Set(x => x.Sm = true);
	}
}

class SpinnerIcon : LottieView
{
	public SpinnerIcon() : base()
	{
		// Reads the animation JSON synchronously at construction.
		this.Data(Device.IO.File("images/waiting.json").ReadAllText()).Center().Size(36 * 4);
	}
}
