/* lytebox.js: a small stand-in for the Lytebox viewer, written for the links that Web Gallery Creator writes.
   Each link with rel='lyteshow[...]' opens its photo in an overlay with its title, previous, next, close
   and a slideshow every lyteboxSlideInterval milliseconds (set by the page). */
(function () {
	var links = [], current = 0, timer = null, overlay, image, title, slideshow;

	function add(tag, id, parent, html, onclick) {
		var element = document.createElement(tag);
		element.id = id;
		if (html) { element.innerHTML = html; element.href = '#'; }
		if (onclick) { element.onclick = function (e) { e.stopPropagation(); onclick(); return false; }; }
		parent.appendChild(element);
		return element;
	}

	function show(index) {
		current = (index + links.length) % links.length;
		image.src = links[current].href;
		title.innerHTML = links[current].title + ' (' + (current + 1) + ' / ' + links.length + ')';
		overlay.style.display = 'block';
	}

	function stop() {
		clearInterval(timer);
		timer = null;
		slideshow.innerHTML = 'Slideshow';
	}

	function close() {
		stop();
		overlay.style.display = 'none';
	}

	window.addEventListener('load', function () {
		var anchors = document.getElementsByTagName('a');
		for (var i = 0; i < anchors.length; i++) {
			if ((anchors[i].getAttribute('rel') || '').indexOf('lyteshow') === 0) {
				anchors[i].onclick = (function (index) { return function () { show(index); return false; }; })(links.length);
				links.push(anchors[i]);
			}
		}
		overlay = add('div', 'lb_overlay', document.body, null, close);
		var frame = add('div', 'lb_frame', overlay, null, function () { });
		image = add('img', 'lb_image', frame);
		title = add('div', 'lb_title', frame);
		add('a', 'lb_lbPrev', frame, '&laquo; Prev', function () { show(current - 1); });
		add('a', 'lb_lbNext', frame, 'Next &raquo;', function () { show(current + 1); });
		slideshow = add('a', 'lb_slideshow', frame, 'Slideshow', function () {
			if (timer) { stop(); return; }
			timer = setInterval(function () { show(current + 1); }, window.lyteboxSlideInterval || 4000);
			slideshow.innerHTML = 'Stop';
		});
		add('a', 'lb_close', frame, 'Close', close);
	});
})();
