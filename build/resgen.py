#!/usr/bin/env python3
"""Makes a part's C# Resource class from the Android resources, the way the Android build does.

Debian's aapt compiles the Resources/ folders of every part that has one into one resource table
(the app's, so that an id means the same resource in every assembly), with the app manifest
(005's Properties/AndroidManifest.xml). A second aapt run over the part's own Resources/ and those
of the parts it references gives the names that the part sees. R.txt of both runs becomes
`public partial class Resource` in the part's root namespace, with Xamarin's class names
(R.id -> Resource.Id, R.anim -> Resource.Animation, ...). File names keep their case in C#
(layout/LoginActivityLayout.xml -> Resource.Layout.LoginActivityLayout); aapt gets lower-case copies.

usage: resgen.py PROJECT_DIR REPO_ROOT NAMESPACE OUT_CS WORK_DIR [ALIAS_NAMESPACE ...]
"""
import os, re, shutil, subprocess, sys

FRAMEWORK = "/usr/share/android-framework-res/framework-res.apk"
KINDS = {"anim": "Animation", "animator": "Animator", "array": "Array", "attr": "Attribute",
         "bool": "Boolean", "color": "Color", "dimen": "Dimension", "drawable": "Drawable",
         "font": "Font", "fraction": "Fraction", "id": "Id", "integer": "Integer",
         "interpolator": "Interpolator", "layout": "Layout", "menu": "Menu", "mipmap": "Mipmap",
         "plurals": "Plurals", "raw": "Raw", "string": "String", "style": "Style",
         "styleable": "Styleable", "transition": "Transition", "xml": "Xml"}


def parts_with_resources(root):
    return sorted(d for d in os.listdir(root) if os.path.isdir(os.path.join(root, d, "Resources")))


def references(root, part, seen=None):
    """The part and, transitively, the parts its csproj references."""
    seen = seen if seen is not None else []
    if part in seen:
        return seen
    seen.append(part)
    for proj in os.listdir(os.path.join(root, part)):
        if proj.endswith(".csproj"):
            text = open(os.path.join(root, part, proj), encoding="utf-8").read()
            for ref in re.findall(r'ProjectReference\s+Include="\.\./([^/"]+)/', text):
                if os.path.isdir(os.path.join(root, ref)):
                    references(root, ref, seen)
    return seen


def lower_copy(src, dst, original):
    """Copies a Resources/ folder for aapt, with file names lower-cased; records the original names."""
    for sub in sorted(os.listdir(src)):
        if not os.path.isdir(os.path.join(src, sub)):
            continue
        os.makedirs(os.path.join(dst, sub))
        kind = sub.split("-")[0]
        for name in sorted(os.listdir(os.path.join(src, sub))):
            low = name if kind == "values" else name.lower()
            target = os.path.join(dst, sub, low)
            if os.path.exists(target):
                sys.exit(f"resgen: {src}/{sub}/{name}: two files named {low} once lower-cased")
            shutil.copyfile(os.path.join(src, sub, name), target)
            stem, lstem = name.split(".")[0], low.split(".")[0]
            if kind != "values":
                original[(kind, lstem)] = stem


def aapt(work, manifest, resdirs):
    if not shutil.which("aapt") or not os.path.isfile(FRAMEWORK):
        sys.exit("resgen: needs Debian's aapt and android-framework-res (apt-get install aapt android-framework-res)")
    os.makedirs(work)
    cmd = ["aapt", "package", "-f", "-m", "-J", work, "-M", manifest, "-I", FRAMEWORK,
           "--auto-add-overlay", "--output-text-symbols", work]
    for d in resdirs:
        cmd += ["-S", d]
    run = subprocess.run(cmd, capture_output=True, text=True)
    if run.returncode != 0:
        sys.exit("resgen: aapt failed:\n" + run.stdout + run.stderr)
    symbols = []
    for line in open(os.path.join(work, "R.txt"), encoding="utf-8"):
        m = re.match(r"(int\[\]|int) (\w+) (\w+) (.*)$", line.strip())
        if m:
            symbols.append(m.groups())
    return symbols


def main():
    project, root, namespace, out_cs, work = sys.argv[1:6]
    aliases = sys.argv[6:]
    project, root, work = os.path.abspath(project), os.path.abspath(root), os.path.abspath(work)
    part = os.path.basename(project)
    if os.path.isdir(work):
        shutil.rmtree(work)
    os.makedirs(work)

    parts = parts_with_resources(root)
    apps = [p for p in parts if os.path.isfile(os.path.join(root, p, "Properties", "AndroidManifest.xml"))]
    # A part alone (a library) gets a bare manifest: the app's one names resources of other parts.
    bare = os.path.join(work, "AndroidManifest.xml")
    with open(bare, "w", encoding="utf-8") as f:
        f.write('<manifest xmlns:android="http://schemas.android.com/apk/res/android" package="%s" />\n'
                % namespace.lower())
    manifest = os.path.join(root, apps[0], "Properties", "AndroidManifest.xml") if apps else bare
    order = apps + [p for p in parts if p not in apps]
    original = {}
    for p in order:
        lower_copy(os.path.join(root, p, "Resources"), os.path.join(work, "res", p), original)

    values = {(t, n): (jt, v) for jt, t, n, v in aapt(os.path.join(work, "all"), manifest,
                                                      [os.path.join(work, "res", p) for p in order])}
    seen = [p for p in references(root, part) if p in parts]
    names = aapt(os.path.join(work, "own"), manifest if part in apps else bare,
                 [os.path.join(work, "res", p) for p in seen])

    classes = {}
    for _, t, n, _ in names:
        jt, v = values[(t, n)]
        csname = original.get((t, n), n)
        if jt == "int[]":
            line = "public static int[] %s = new int[] %s;" % (csname, v)
        else:
            line = "public const int %s = %s;" % (csname, v)
        classes.setdefault(KINDS.get(t, t.capitalize()), []).append(line)

    lines = ["// <auto-generated>", "// Made at build time by build/resgen.py from Resources/ with aapt; not kept by hand.",
             "// </auto-generated>", "", "namespace %s" % namespace, "{", "    public partial class Resource", "    {"]
    for cls in sorted(classes):
        lines += ["        public partial class %s" % cls, "        {"]
        lines += ["            " + l for l in classes[cls]]
        lines += ["        }", ""]
    lines += ["    }", "}"]
    for alias in aliases:
        lines += ["", "namespace %s" % alias, "{",
                  "    public partial class Resource : global::%s.Resource" % namespace, "    {", "    }", "}"]
    os.makedirs(os.path.dirname(os.path.abspath(out_cs)), exist_ok=True)
    with open(out_cs, "w", encoding="utf-8") as f:
        f.write("\n".join(lines) + "\n")


if __name__ == "__main__":
    main()
