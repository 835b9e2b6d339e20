/* videobox.js: a small stand-in for the Videobox player, written for the links that Web Gallery Creator writes.
   Each link with rel='vidbox W H' plays its video in an overlay of that size: an .swf is embedded,
   every other video goes into an HTML5 video element. */
(function () {
	var overlay, frame;

	function close() {
		overlay.style.display = 'none';
		frame.innerHTML = '';
	}

	function play(link) {
		var size = link.getAttribute('rel').split(' ');
		var isSwf = /\.swf$/i.test(link.href);
		var player = document.createElement(isSwf ? 'embed' : 'video');
		player.src = link.href;
		player.width = size[1];
		player.height = size[2];
		if (isSwf) { player.type = 'application/x-shockwave-flash'; } else { player.controls = true; player.autoplay = true; }
		frame.innerHTML = '';
		frame.appendChild(player);
		var title = document.createElement('div');
		title.innerHTML = link.title;
		frame.appendChild(title);
		overlay.style.display = 'block';
	}

	window.addEventListener('load', function () {
		overlay = document.createElement('div');
		overlay.id = 'vb_overlay';
		overlay.onclick = close;
		frame = document.createElement('div');
		frame.id = 'vb_frame';
		frame.onclick = function (e) { e.stopPropagation(); };
		overlay.appendChild(frame);
		document.body.appendChild(overlay);
		var anchors = document.getElementsByTagName('a');
		for (var i = 0; i < anchors.length; i++) {
			if ((anchors[i].getAttribute('rel') || '').indexOf('vidbox') === 0) {
				anchors[i].onclick = (function (link) { return function () { play(link); return false; }; })(anchors[i]);
			}
		}
	});
})();
